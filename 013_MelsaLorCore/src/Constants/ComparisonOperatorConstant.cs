using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Comparison operators of the joins the core builds.
    /// </summary>
    internal static class ComparisonOperatorConstant
    {
        public const string Equal = JoinComparisonOperatorKey.EqualValue;

        // The operator a join condition without one compares with.
        public static string GetDefaultBinaryOperator()
        {
            return Equal;
        }
    }
}
