namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The status numbers of a change request, as NumberDescriptionHelper.ChangeRequestStatus describes them.
    /// </summary>
    public enum ChangeRequestState
    {
        NotIssued = 1,
        PotentialCO = 2,
        COSubmitted = 3,
        VerbalOkay = 4,
        ApprovedUnreleased = 5,
        ApprovedReleased = 6,
        Approved = 7,
        Denied = 8,
        Voided = 9
    }
}
