namespace MelsaLor.Logic
{
    /// <summary>Delimiters inside a filter's stored value.</summary>
    public static class DelimiterValue
    {
        // Splits the two ends of a paired (range) filter value, as the core's filter generators read it.
        public const string Pair = "|";
    }
}
