namespace MelsaLor.Core
{
    /// <summary>
    /// Numeric settings of the report designer's group percentages.
    /// </summary>
    internal static class ReportDesignConstants
    {
        // A rounded group percentage keeps no decimals, as the other group-percent jobs round.
        public const int CONST_DEFAULT_GROUP_PERCENT_ROUNDING = 0;
    }
}
