namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The estimate status of a change request header; above Reset (not issued) the estimate has been sent.
    /// </summary>
    public enum RecCostEstimateStatus
    {
        Reset = ChangeRequestState.NotIssued
    }
}
