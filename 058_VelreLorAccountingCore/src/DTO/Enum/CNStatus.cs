namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// CNStatus status enum.
    /// </summary>
    public enum CNStatus : short
    {
        /// <summary>
        /// Values run 1 to 5 in the order listed.
        /// </summary>
        Proposed = 1,
        Released,
        Approved,
        Closed,
        PaidInFull,
    }
}
