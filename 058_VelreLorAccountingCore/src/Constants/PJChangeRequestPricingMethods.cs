namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This class reflects code from &quot;MetaData-PJChangeRequestCM-CMTable-PricingMethod-EnumDecodeColumn-Code&quot;.
    /// </summary>
    public static class PJChangeRequestPricingMethods
    {
        /// <summary>
        /// Both values are bracketed phrase codes rather than readable text and must be compared
        /// exactly as written.
        /// </summary>
        public const string LumpSum = "[673F]";
        public const string TimeMaterial = "[672F]";
    }
}
