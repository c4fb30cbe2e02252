using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Total-percentage kinds as the grand-total mapper tests them.
    /// </summary>
    internal static class SpecialFieldType
    {
        public const int GrandPercentage = (int)TotalPercentageType.PercentOfGrandTotal;
    }
}
