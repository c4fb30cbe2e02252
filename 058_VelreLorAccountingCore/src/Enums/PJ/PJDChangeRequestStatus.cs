namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// This is created by reading &quot;PJCMDetail-PJCMDetailTable-Status&quot; from the metadata.
    /// </summary>
    /// <remarks>
    /// See PJCMDetail-PJCMDetailTable-Status field definition
    /// Enums.cs CMStatusEnum
    /// </remarks>
    public enum PJDChangeRequestStatus : short
    {
        /// <summary>
        /// Values 1 to 9 match PJDChangeRequestRevenueStatus, where the value names for 2 to 4
        /// differ.
        /// </summary>
        NotIssued = 1,
        Potential = 2,
        Submitted = 3,
        VerbalOK = 4,
        ApprovedNotReleased = 5,
        ApprovedReleased = 6,
        Approved = 7,
        Denied = 8,
        Voided = 9
    }
}
