namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators.DateTimeGenerators
{
    /// <summary>
    /// How a date filter compares a value with its period.
    /// </summary>
    public enum MetaSqlFilterOperator
    {
        /// <summary>The value lies between the period's first and last day, both included.</summary>
        Between
    }
}
