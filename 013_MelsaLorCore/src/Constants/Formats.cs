using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// The percent-of-subtotal and percent-of-grand-total formats of a field, each with and
    /// without rounding.
    /// </summary>
    internal static class Formats
    {
        public const string PercentageOfSubtotal = Formating.PercentOfSubTotalId;
        public const string PercentageOfSubtotalSummaryField = Formating.PercentOfSubTotalWithRoundingId;
        public const string PercentageOfGrandtotal = Formating.PercentOfGrandTotalId;
        public const string PercentageOfGrandtotalSummaryField = Formating.PercentOfGrandTotalWithRoundingId;
    }
}
