namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The actual revenue status of a new change request: 1 is "Not issued" as in NumberDescriptionHelper.ChangeRequestStatus.
    /// </summary>
    public enum PJChangeRequestActualRevenueStatus
    {
        Draft = ChangeRequestState.NotIssued
    }
}
