namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Wrapper for enumerations.  Needed as a second level of abstraction due to
    /// generation tool issues
    /// </summary>
    public enum TrackingExtras
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no member.
        /// </summary>
        NotTracking = 1,
        Tracking = 2
    }
}
