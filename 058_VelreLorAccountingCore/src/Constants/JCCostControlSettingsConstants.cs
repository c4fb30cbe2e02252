namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Values of the JC cost control settings.
    /// </summary>
    public static class JCCostControlSettingsConstants
    {
        /// <summary>
        /// Category_Usage values: 1 means categories are in use, so lines are checked against the standard categories.
        /// </summary>
        public static class UsageType
        {
            public const short StandardCategory = 1;
        }
    }
}
