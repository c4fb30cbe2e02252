namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Wrapper for enumerations.  Needed as a second level of abstraction due to
    /// generation tool issues
    /// </summary>
    public enum TaxUsages
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no member.
        /// </summary>
        NotUsed = 1,
        ActualTaxOnly = 2,
        ActualAndLiability = 3
    }
}
