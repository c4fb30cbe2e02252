using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Function names of the subtotal calculation: the default subtotal (a sum of the column) and
    /// the grand-total function that is worked out the same way.
    /// </summary>
    internal static class CalculatedFieldConstants
    {
        public const string EXPRESSION_BUILDER_SELF_SUB_TOTAL = FieldFunction.Sum;
        public const string CALCULATE_GRAND_TOTAL_NAME = "GRANDTOTAL";
    }
}
