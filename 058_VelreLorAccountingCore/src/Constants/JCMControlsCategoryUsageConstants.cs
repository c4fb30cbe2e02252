namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This class is created by metadata-JobCost-CategoryTable-CategoryUsage-EnumDecodeColumn-Code.
    /// </summary>
    public static class JCMControlsCategoryUsageConstants
    {
        /// <summary>
        /// Values are matched against decoded metadata text, so spelling and case must stay exactly
        /// as written.
        /// </summary>
        public const string AlwaysUse = "Always use";
        public const string NeverUse = "Never use";
    }
}
