namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Aggregate function names of pivot values.
    /// </summary>
    public static class AggregateConstants
    {
        public const string Sum = FieldFunction.Sum;
        public const string Count = FieldFunction.Count;
    }
}
