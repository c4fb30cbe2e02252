namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The estimate status of a new change request: 1 is "Not issued" as in NumberDescriptionHelper.ChangeRequestStatus.
    /// </summary>
    public enum PJChangeRequestEstimateStatus
    {
        Draft = ChangeRequestState.NotIssued
    }
}
