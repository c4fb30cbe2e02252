namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This class is created by metadata-JobCost-JobTable-TrackExtras-EnumDecodeColumn-Code.
    /// </summary>
    public static class JCMJobExtrasConstants
    {
        /// <summary>
        /// The text for no tracking reads "Not Tracking extras", which differs from the member
        /// name.
        /// </summary>
        public const string TrackingExtras = "Tracking extras";
        public const string NoTrackingExtras = "Not Tracking extras";
    }
}
