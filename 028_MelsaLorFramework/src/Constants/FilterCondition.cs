using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Filter conditions a conditional operator is reset to.
    /// </summary>
    public static class FilterCondition
    {
        /// <summary>No field condition: the filter builds no function, so any row passes.</summary>
        public static readonly Token IsAnyOf = null;
    }
}
