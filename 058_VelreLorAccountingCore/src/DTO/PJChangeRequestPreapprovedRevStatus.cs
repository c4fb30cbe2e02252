namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The preapproved revenue status of a new change request: 1 is "Not issued" as in NumberDescriptionHelper.ChangeRequestStatus.
    /// </summary>
    public enum PJChangeRequestPreapprovedRevStatus
    {
        Draft = ChangeRequestState.NotIssued
    }
}
