namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The status a change request detail was last sent with (estimate and schedule of values); 1 is "Not issued" as in NumberDescriptionHelper.ChangeRequestStatus.
    /// </summary>
    public enum ChangeRequestStatus
    {
        Pending = 1
    }
}
