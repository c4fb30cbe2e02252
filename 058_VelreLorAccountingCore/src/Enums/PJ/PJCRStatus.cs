namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The status numbers of a change request and its estimate; 1 is "Not issued" as in NumberDescriptionHelper.ChangeRequestStatus.
    /// </summary>
    public enum PJCRStatus
    {
        Pending = 1
    }
}
