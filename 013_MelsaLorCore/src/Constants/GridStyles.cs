using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Grid styles the regrouping tests a summary grid for.
    /// </summary>
    internal static class GridStyles
    {
        public const string Summary = "Summary";
        public const string Pivot = GridStyle.Pivot;
    }
}
