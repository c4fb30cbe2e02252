namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Status for DTO object that doesn't have a 1:1 equivalence mapping.
    /// <para>This defines UI layer states instead of DAL states</para>
    /// </summary>
    [System.Obsolete("For MP UI. Not valid legacy statuses.")]
    public enum PJChangeRequestStatus
    {
        /// <summary>
        /// All statuses
        /// </summary>
        All = 0,

        /// <summary>
        /// Estimate Status: NotIssued, Pending
        /// </summary>
        Unapproved = 1,

        /// <summary>
        /// Estimate Status: Approved
        /// </summary>
        Approved = 2,

        /// <summary>
        /// Estimate Status: Denied, Voided
        /// </summary>
        Denied_Voided = 3,

        /// <summary>
        /// The status number of a new change request ("Not issued"), which counts as unapproved.
        /// </summary>
        Draft = Unapproved,
    }
}
