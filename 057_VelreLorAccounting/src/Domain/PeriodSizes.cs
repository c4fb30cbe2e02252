namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Wrapper for enumerations.  Needed as a second level of abstraction due to
    /// generation tool issues
    /// </summary>
    public enum PeriodSizes
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no member; NotUsed is an explicit value.
        /// </summary>
        Daily = 1,
        Weekly = 2,
        Biweekly = 3,
        SemiMonthly = 4,
        NotUsed = 5
    }
}
