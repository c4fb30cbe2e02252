namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Defines constants used in job to control daily entry.
    /// </summary>
    /// <remarks>
    /// The definitions are created from the metadata
    /// JobCost-JobTable-DailyEntryControl-ReadOnlyGrid-TextPhraseField_Phrase_RegenAdditional .
    /// </remarks>
    public static class JCMJobDailyEntryControlConstants
    {
        /// <summary>
        /// These phrases line up in order with JCM_Daily_Entry_Control values 1, 2 and 3.
        /// </summary>
        public const string RequireDailyEntry = "Require Daily Entry";
        public const string AllowDailyEntry = "Allow Daily Entry";
        public const string NoDailyEntry = "No Daily Entry";
    }
}
