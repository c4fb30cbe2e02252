namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Drilldown Level
    /// </summary>
    public enum DrilldownLevel
    {
        /// <summary>
        /// Only the negative sentinels are named; default(DrilldownLevel) is 0, which matches no
        /// named member.
        /// </summary>
        CollapseAll = -2,

        ExpandAll= -1
    }
}
