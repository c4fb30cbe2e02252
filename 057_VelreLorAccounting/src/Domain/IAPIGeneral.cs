namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IAPIGeneral
    {
        /// <summary>
        /// Stored as a double, as the other last-ID counters are.
        /// </summary>
        double LastInvLWQuickReceive { get; set; }
    }
}
