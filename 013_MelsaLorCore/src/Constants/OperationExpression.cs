using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// The percent-of-total formats of an element, each with and without rounding.
    /// </summary>
    internal static class OperationExpression
    {
        public const string SubTotalPercent = Formating.PercentOfSubTotalId;
        public const string SubTotalPercentOfTotal = Formating.PercentOfSubTotalWithRoundingId;
        public const string GrandTotalPercent = Formating.PercentOfGrandTotalId;
        public const string GrandTotalPercentOfTotal = Formating.PercentOfGrandTotalWithRoundingId;
        // The grand-total expression that sums a field.
        public const string Sum = DatabaseOperations.SumFunction;
    }
}
