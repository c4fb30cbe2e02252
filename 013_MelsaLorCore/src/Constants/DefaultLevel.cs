using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// The level a total-percentage tag is shown at.
    /// </summary>
    internal static class DefaultLevel
    {
        public const int GroupLevel = (int)TotalPercentageLevel.Field;
        public const int SubLevel = (int)TotalPercentageLevel.SubTotal;
        public const int GrandLevel = (int)TotalPercentageLevel.GrandTotal;
    }
}
