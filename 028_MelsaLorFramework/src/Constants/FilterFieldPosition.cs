namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Positions of a report filter field that mark where it is shown rather than its order.
    /// </summary>
    public static class FilterFieldPosition
    {
        /// <summary>A filter bound to a report element instead of shown among the top filters; ordered positions start at 0.</summary>
        public const int Binding = -1;
    }
}
