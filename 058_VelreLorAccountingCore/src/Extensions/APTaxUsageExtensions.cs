using VelreLor.AccountingCore.Enums.AP;
using System;

namespace VelreLor.AccountingCore.Extensions
{
    /// <summary>
    /// This class contains several static extension functions that enable easier
    /// manipulation of and translation to and from <see cref="TaxUsageTypes"/>. 
    /// </summary>
    public static class APTaxUsageExtensions
    {
        /// <summary>
        /// This function is a convenience method to convert tax usage types from one type to another.
        /// </summary>
        /// <param name="usageType">The string literal on contol CM00723 which contains the value of a select list.</param>
        /// <returns>The <see cref="TaxUsageTypes"/> enumeration value that corresponds with the input control's value.</returns>
        public static TaxUsageTypes TaxUsageTypesFromString(this string usageType)
        {
            // Null, empty and any unrecognised text all map to NotUsed.
            if (string.IsNullOrEmpty(usageType))
            {
                return TaxUsageTypes.NotUsed;
            }

            // Matching ignores case, so "NOT USED" is also accepted.
            if ("Not used".Equals(usageType, StringComparison.OrdinalIgnoreCase))
            {
                return TaxUsageTypes.NotUsed;
            }

            if ("Actual tax only".Equals(usageType, StringComparison.OrdinalIgnoreCase))
            {
                return TaxUsageTypes.ActualTaxOnly;
            }

            if ("Actual and liability".Equals(usageType, StringComparison.OrdinalIgnoreCase))
            {
                // The display text says "Actual" while the enum member is TaxAndLiability;
                // TaxUsageTypeString maps it back to the same text.
                return TaxUsageTypes.TaxAndLiability;
            }

            return TaxUsageTypes.NotUsed;
        }

        /// <summary>
        /// Retrieves the corresponding string to display for a <see cref="TaxUsageTypes"/>, useful for UI or reporting.
        /// </summary>
        /// <param name="usageType">The control value to convert to the display string.</param>
        /// <returns>The display value of <paramref name="usageType"/>.</returns>
        public static string TaxUsageTypeString(this TaxUsageTypes usageType)
        {
            switch (usageType)
            {
                case TaxUsageTypes.NotUsed:
                    return "Not used";
                case TaxUsageTypes.ActualTaxOnly:
                    return "Actual tax only";
                case TaxUsageTypes.TaxAndLiability:
                    return "Actual and liability";
                default:
                    // Undefined enum values display as "Not used", matching the fallback used when
                    // parsing.
                    return "Not used";
            }
        }

        /// <summary>
        /// This function is a convenience method to see if taxes are being used.
        /// </summary>
        /// <param name="usageType">The <see cref="TaxUsageTypes"/> currently in use.</param>
        /// <returns>True if taxes are used; otherwise false.</returns>
        public static bool IsUsingTaxes(this TaxUsageTypes usageType)
        {
            switch (usageType)
            {
                case TaxUsageTypes.ActualTaxOnly:
                case TaxUsageTypes.TaxAndLiability:
                    // Any value other than these two, including an undefined one, counts as not
                    // using taxes.
                    return true;
                default:
                    return false;
            }
        }
    }
}
