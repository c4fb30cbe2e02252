using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// The kind of each total-percentage tag; rounding is kept apart, in the option's WithRounding.
    /// </summary>
    internal static class PercentageType
    {
        public const int GrandTotal = (int)TotalPercentageType.PercentOfGrandTotal;
        public const int GrandTotalWithRounding = GrandTotal;
        public const int SubTotal = (int)TotalPercentageType.PercentOfSubTotal;
        public const int SubTotalWithRounding = SubTotal;
        public const int GroupTotal = (int)TotalPercentageType.PercentOfSideTotal;
        public const int GroupTotalWithRounding = GroupTotal;
    }
}
