using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// The aggregate functions a side total falls back to.
    /// </summary>
    internal static class AggregateFunction
    {
        public const string Sum = FieldFunction.Sum;
        public const string Average = FieldFunction.Average;
    }
}
