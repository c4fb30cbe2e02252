using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Enums.AP;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// Tax usage setting carried both as display text and as an enum; nothing here keeps the two in
    /// step.
    /// </summary>
    public class APTaxUsage
    {
        /// <summary>
        /// Display text matching the tax usage options; callers compare against these exact
        /// strings.
        /// </summary>
        public const string NotUsedString = "Not used";
        public const string ActualTaxOnlyString = "Actual tax only";
        public const string TaxAndLiabilityString = "Actual and liability";

        /// <summary>
        /// Holds the tax usage type to be returned to the external tasks.
        /// </summary>
        public string TaxUsage_String { get; set; }

        /// <summary>
        /// Holds whether the tax usage setting is in use or not in Pervasive.
        /// </summary>
        public bool UsingTaxes { get; set; }

        /// <summary>
        /// Holds the tax usage type populated in the API.
        /// </summary>
        public TaxUsageTypes TaxUsageType { get; set; }
    }
}
