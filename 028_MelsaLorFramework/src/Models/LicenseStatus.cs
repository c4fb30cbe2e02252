namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Flags and day counts describing license state; nothing here computes or cross-checks them.
    /// </summary>
    public class LicenseStatus
    {
        public LicenseStatus() { }

        /// <summary>
        /// Indicates the license be disabled or not, this is a symbol of other fields
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Whether the license expiration date meets exprire warning period or not
        /// </summary>
        public bool MeetExprireWarningPeriod { get; set; }

        /// <summary>
        /// The number of days until license expires, this don't care whether the license is trial or production
        /// </summary>
        public int NumberOfDayToExpire { get; set; }

        /// <summary>
        /// The number of days until license is valid, mean: the number of days to the FIRST time license is valid
        /// </summary>
        public int NumberOfDayToValid { get; set; }

        /// <summary>
        /// Indicates that the lost connection time since last refresh offline access time exceed the allow period
        /// </summary>
        public bool ExceedLostConnectionAllowPeriod { get; set; }
        /// <summary>
        /// IsAdminUser, TrialLicense and Connected are plain flags set by whoever builds the
        /// status.
        /// </summary>
        public bool IsAdminUser { get; set; }
        public bool TrialLicense { get; set; }
        public bool Connected { get; set; }
    }
}
