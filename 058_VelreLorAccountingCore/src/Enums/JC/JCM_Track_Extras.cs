namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// Metadata - JobCost-JobTable-TrackExtras.
    /// </summary>
    /// <remarks>
    /// 1 = NotTracking
    /// 2 = Tracking
    /// </remarks>
    public enum JCM_Track_Extras
    {
        /// <summary>
        /// NotTracking is 1 and Tracking is 2.
        /// </summary>
        NotTracking = 1,
        Tracking
    }
}
